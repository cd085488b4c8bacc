using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CpuReaderTest;
using Xunit;

namespace CpuReaderTest.Tests
{
    // Each test makes a new folder its current directory and puts a pseudo-terminal named COM3 in
    // it with socat, as the start command does beside the program.
    public class CpuReaderTests : IDisposable
    {
        /// <summary>
        /// Passed as both keys to RM_InitCard and then as the file key for reads and writes.
        /// </summary>
        static readonly byte[] AppKey = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens. xUnit makes a new instance for each
        /// test, so each test gets its own folder.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Process socat;

        /// <summary>
        /// The current directory is process-wide state, which is why Dispose puts the old one back.
        /// </summary>
        public CpuReaderTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        // command runs on the pty's other end: the module stand-in, or one that never answers.
        void StartModule(string command)
        {
            // The module is expected beside the test assembly, and its path replaces "{exe}" in
            // the command.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReaderModule.exe");
            // In socat, pty,link=COM3 creates a pseudo-terminal with a COM3 link in the current
            // directory. raw and echo=0 pass the binary frames through unchanged and send nothing
            // back. EXEC connects the command's standard input and output to the other end.
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,link=COM3,raw,echo=0 \"EXEC:" + command.Replace("{exe}", exe) + "\"") { UseShellExecute = false });
            // Waits at most 100 × 50 ms = 5 s for the link, then 500 ms more so the started
            // command can come up before the first frame.
            for (int i = 0; i < 100 && !File.Exists("COM3"); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(500);
        }

        /// <summary>
        /// socat is waited for after the kill, so its pseudo-terminal is gone before the folder
        /// holding the COM3 link is deleted.
        /// </summary>
        public void Dispose()
        {
            if (socat != null && !socat.HasExited)
            {
                socat.Kill();
                socat.WaitForExit();
            }
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheFormsEightButtonsRunInOrder()
        {
            StartModule("mono {exe}");
            byte[] info, cardSN, data;
            byte[] written = new byte[16];
            // Fills the 16 bytes with 0 to 15.
            for (byte i = 0; i < written.Length; i++)
            {
                written[i] = i;
            }
            byte[] newKey = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF };

            Assert.True(CpuReader.RM_Init("COM3"));
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_GetReaderInformation(out info));
            Assert.NotEmpty(info);
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_GetCardSN(out cardSN));
            Assert.Equal(4, cardSN.Length);
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_InitCard(4, AppKey, AppKey));
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_WriteFileData(1, 0x00, 0x10, AppKey, written));
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_ReadFileData(1, 0x00, 0x10, AppKey, out data));
            Assert.Equal(written, data);
            Assert.Equal((ushort)0x9000, CpuReader.RM_GetLastSpecificError());
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_ModifyFileKey(1, AppKey, newKey));
            Assert.Equal(ResultCode.RC_KEY_ERROR, CpuReader.RM_ReadFileData(1, 0x00, 0x10, AppKey, out data));
            Assert.Null(data);
            Assert.Equal((ushort)0x6982, CpuReader.RM_GetLastSpecificError());
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_RestroeCard(newKey));
        }

        [Fact]
        public void TheFormRestoresTheCardWithTheChangedKey()
        {
            StartModule("mono {exe}");
            using (CpuCardTestForm form = new CpuCardTestForm())
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Closes each result message box, so that the next button can be pressed.
                closer.Tick += (sender, e) =>
                {
                    // The WinForms timer ticks on the UI thread, including while a result box runs
                    // its modal loop. Each tick closes every open form except the test form.
                    // ToArray copies the list first, because closing forms changes
                    // Application.OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        box.Close();
                    }
                };
                form.Show();
                closer.Start();
                // Controls[name] finds each button by its Name. PerformClick runs the handler
                // synchronously, so a button is pressed only after the previous handler has
                // returned.
                foreach (string button in new[] { "InitCommunication", "InitCard", "ModifyFileKey", "RestroeCard" })
                {
                    ((Button)form.Controls[button]).PerformClick();
                }
            }
            // Only a restored, blank card takes a new initialisation.
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_InitCard(4, AppKey, AppKey));
        }

        [Fact]
        public void AFrameOverTheSendBufferIsRefused()
        {
            StartModule("mono {exe}");
            Assert.True(CpuReader.RM_Init("COM3"));
            foreach (byte length in new byte[] { 75, 240 })
            {
                Task<ResultCode> write = Task.Run(() => CpuReader.RM_WriteFileData(1, 0x00, length, AppKey, new byte[length]));
                Assert.True(write.Wait(5000));
                Assert.Equal(ResultCode.RC_ILLEGAL_PARAM, write.Result);
            }
        }

        [Fact]
        public void AuxOutputIsAnswered()
        {
            StartModule("mono {exe}");
            Assert.True(CpuReader.RM_Init("COM3"));
            Assert.Equal(ResultCode.RC_OK, CpuReader.RM_SetAuxOutput(3, 250, 2560));
        }

        [Fact]
        public void NoAnswerIsACommError()
        {
            // sleep keeps the pseudo-terminal open but never reads or answers, so RM_Init succeeds
            // and only the reply is missing. Dispose kills socat, so the test does not wait the 30
            // s.
            StartModule("sleep 30");
            byte[] info;
            Assert.True(CpuReader.RM_Init("COM3"));
            Assert.Equal(ResultCode.RC_COMM_ERROR, CpuReader.RM_GetReaderInformation(out info));
            Assert.Null(info);
        }

        [Fact]
        public void InitOnAMissingPortThrows()
        {
            // No module is started, so the fresh folder has no COM3. ThrowsAny accepts any
            // exception type, derived ones included.
            Assert.ThrowsAny<Exception>(() => CpuReader.RM_Init("COM3"));
        }
    }
}
