/*
 * Drives the card-code QR form through its real controls and checks the images it produces,
 * decoding them with ZXing. Each test calls Open first, because it sets the form and certificate
 * fields that Find, Generate and every assertion use. The secured types are checked by rebuilding
 * the AES key, decrypting the payload and comparing the card layout field by field. Further tests
 * cover an overlong card code, logos, switching the language and filling the card from the command
 * line. Dispose closes whatever form the last Open left.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CpuReaderTest;
using UI_Lib;
using Xunit;
using ZXing;

namespace QrCodeSys.Tests
{
    // Each test opens the form as Program does, finds its controls by name and clicks with
    // PerformClick. The runner runs in the build's folder, where the language files are.
    public class QrCodeSysTests : IDisposable
    {
        /// <summary>
        /// Replaced on each Open, so after a second Open only the newest form is closed by Dispose.
        /// </summary>
        CpuReaderTest.QrCodeSys form;
        /// <summary>
        /// The user control that holds the card fields, taken from the form that Open just built.
        /// </summary>
        QrCertificate certificate;

        void Open(string commandLine = "")
        {
            form = new CpuReaderTest.QrCodeSys(commandLine);
            form.Show();
            // Runs the pending window messages so that loading and layout finish before any
            // control is read or clicked.
            Application.DoEvents();
            certificate = (QrCertificate)Find("QrCertificate2");
        }

        Control Find(string name)
        {
            // Searches nested controls as well, and Single throws if the name matches no control
            // or more than one.
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// xUnit calls this after each test on a new instance, so each test starts with a fresh
        /// form.
        /// </summary>
        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
        }

        // Picks the QR type, clicks Generate and decodes the image that the form shows.
        string Generate(int type, string cardCode)
        {
            ((ComboBox)Find("cmbqr002")).SelectedIndex = type;
            // The card code is typed into the certificate's own box, not into a control found by
            // name.
            certificate.txtuqr004.Text = cardCode;
            ((Button)Find("bttqr003")).PerformClick();
            // The click draws the code synchronously, so the picture already holds the new image
            // here.
            Bitmap image = (Bitmap)((PictureBox)Find("picqr001")).Image;
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
            reader.Options.TryHarder = true;
            return reader.Decode(image).Text;
        }

        static byte[] Hex(string text)
        {
            // Reads two hex characters per byte, so "0001" gives { 0x00, 0x01 }, and an odd last
            // character is dropped.
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }

        static byte[] Reversed(string text)
        {
            // Reverses the byte order, not the characters: "1234" gives { 0x34, 0x12 }.
            return Enumerable.Reverse(Hex(text)).ToArray();
        }

        [Fact]
        public void ThePlainTypesGiveThePaddedCardCodeAndTheirCheckDigits()
        {
            Open();
            // Types 2 and 4 give the code left-padded with zeros to 16 characters, and types 3 and
            // 5 append one check character.
            Assert.Equal("0000000000001234", Generate(2, "1234"));
            Assert.Equal("0000000000001234a", Generate(3, "1234"));
            Assert.Equal("0000000000001234", Generate(4, "1234"));
            Assert.Equal("00000000000012340", Generate(5, "1234"));
            Assert.Equal("00000000000012AB8", Generate(3, "12AB"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void TheSecuredTypesEncryptTheCardLayout(int type)
        {
            Open();
            certificate.txtuqr001.Text = "0123456789ABCDEF";
            certificate.txtuqr002.Text = "1234";
            certificate.txtuqr003.Text = "5678";
            certificate.cmbuqr004.SelectedIndex = 2;
            certificate.txtuqr006.Text = "1";
            certificate.txtuqr009.Text = "4321";
            certificate.adpuqr001.Value = new DateTime(2021, 3, 5, 14, 30, 0);
            certificate.adpuqr002.Value = new DateTime(2022, 1, 1, 0, 0, 0);

            string text = Generate(type, "12AB");
            // The text is 64 hex characters of ciphertext (32 bytes, two AES blocks) followed by
            // "FFFFFFFF".
            Assert.Equal(72, text.Length);
            Assert.EndsWith("FFFFFFFF", text);

            // The key is 2 + 2 + 8 + 4 bytes, which makes 16 bytes, an AES-128 key, with each part
            // in reversed byte order.
            byte[] key = Reversed("1234").Concat(Reversed("5678")).Concat(Reversed("0123456789ABCDEF")).Concat(Reversed("FFFFFFFF")).ToArray();
            byte[] layout;
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                // ECB with no padding decrypts each 16-byte block on its own. The ciphertext is
                // also byte-reversed before decrypting.
                layout = aes.CreateDecryptor().TransformFinalBlock(Reversed(text.Substring(0, 64)), 0, 32);
            }
            // Sequence 1 of a new form, a random number, UID, normal face, type 3 at level 1,
            // start and end in 31-day-month minutes, PIN padded with F, card code.
            Assert.Equal(Hex("0001"), layout.Take(2));
            // Bytes 2 and 3 hold the random number, so they are skipped, and the remaining 28
            // bytes are compared exactly.
            Assert.Equal(Hex("FFFFFFFF" + "00" + "13" + "26A309" + "005910" + "FFFFFFFFFFFF4321" + "00000000000012AB"), layout.Skip(4));
        }

        [Fact]
        public void ACardCodeTooLongForItsSymbolKeepsTheLastImage()
        {
            Open();
            Generate(2, "1234");
            PictureBox picture = (PictureBox)Find("picqr001");
            Image last = picture.Image;
            bool shown = false;
            // A Windows Forms timer ticks on the UI thread, and the modal message box keeps
            // pumping messages, so the tick can close the box while PerformClick is still waiting.
            using (Timer closer = new Timer { Interval = 300 })
            {
                // Closes the error message box.
                closer.Tick += (sender, e) =>
                {
                    // Any open form other than the test form is taken to be the error box. ToArray
                    // copies the list before the loop closes forms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        shown = true;
                        box.Close();
                    }
                };
                closer.Start();
                // The command line can fill the card code past the box's 16 characters.
                Assert.Equal("0000000000001234", Generate(2, new string('1', 100)));
            }
            Assert.True(shown);
            // A failed generation must leave the earlier image object in place, not a new or
            // cleared one.
            Assert.Same(last, picture.Image);
        }

        [Fact]
        public void ZalnetorAESMatchesTheFips197Example()
        {
            ZalnetorAES aes = new ZalnetorAES(ZalnetorAES.KeySize.Bits128, Hex("009e604a6e419cd6a010ed980eea3d8a"));
            byte[] cipher = new byte[16], plain = new byte[16];
            // A one-block round trip with a fixed 128-bit key and a known ciphertext.
            aes.AES(Hex("00112233445566778899aabbccddeeff"), cipher);
            Assert.Equal(Hex("69c4e0d86a7b0430d8cdb78070b4c55a"), cipher);
            aes.UnAES(cipher, plain);
            Assert.Equal(Hex("00112233445566778899aabbccddeeff"), plain);
        }

        [Theory]
        [InlineData("rdbuqr007", "4040.jpg", 40)]
        [InlineData("rdbuqr010", "120120.jpg", 120)]
        public void ALoadedLogoIsInTheImageAndTheCodeStillDecodes(string size, string file, int pixels)
        {
            Open();
            using (Bitmap logo = new Bitmap(pixels, pixels))
            {
                using (Graphics graphics = Graphics.FromImage(logo))
                {
                    graphics.Clear(Color.Red);
                }
                // The form is expected to load its logo file from the startup folder under the
                // name that fits the chosen size.
                logo.Save(Path.Combine(Application.StartupPath, file), ImageFormat.Jpeg);
            }
            ((RadioButton)Find(size)).Checked = true;
            certificate.txtuqr008.Text = "Caption";

            Assert.Equal("0000000000001234", Generate(2, "1234"));
            Bitmap image = (Bitmap)((PictureBox)Find("picqr001")).Image;
            // The smaller logos sit in the middle of the 210-pixel code, the largest under it.
            Color middle = pixels < 120 ? image.GetPixel(105, 105) : image.GetPixel(105, 270);
            // JPEG is lossy, so the test checks only that the colour is near pure red.
            Assert.True(middle.R > 200 && middle.G < 60 && middle.B < 60, middle.ToString());
        }

        [Fact]
        public void TheLanguageBoxChangesEveryText()
        {
            Open();
            ComboBox language = (ComboBox)Find("cmbqr001");
            language.SelectedIndex = 2;
            // Collects labels, buttons, tab pages and radio buttons at any depth under the
            // certificate, the form and tbpqr002. It leaves out labqr001, parts inside date
            // pickers and any text containing "x".
            Control[] texts = form.Controls.Find("QrCertificate2", true).Concat(new[] { form })
                .SelectMany(c => c.Controls.Cast<Control>()).Concat(new[] { Find("tbpqr002") }).SelectMany(Texts)
                .Where(c => (c is Label || c is Button || c is TabPage || c is RadioButton) && c.Name != "labqr001" && !(c.Parent is DateTimePicker) && !c.Text.Contains("x")).ToArray();
            string[] english = texts.Select(c => c.Text).ToArray();
            language.SelectedIndex = 0;
            for (int i = 0; i < texts.Length; i++)
            {
                // Every collected text must change when the language goes from index 2 to index 0.
                Assert.NotEqual(english[i], texts[i].Text);
            }
            Assert.Equal("0", CpuReaderTest.QrCodeSys.m_Settings.m_StrLanguage);
        }

        static Control[] Texts(Control control)
        {
            // Depth-first: the control itself comes first, then all of its descendants.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Texts)).ToArray();
        }

        [Fact]
        public void TheCommandLineFillsTheCardOnlyWithLocalSycrt()
        {
            string local = Path.Combine(FileLib.path, "local.sycrt");
            // Only the file's existence counts here, since an empty file is enough to enable the
            // command line.
            File.WriteAllText(local, "");
            Open("1;12AB;3");
            Assert.Equal("12AB", certificate.txtuqr004.Text);
            Assert.Equal(3, certificate.cmbuqr004.SelectedIndex);
            Dispose();

            File.Delete(local);
            Open("1;12AB;3");
            // Without the file, the same command line leaves the card code empty and the combo box
            // at index 0.
            Assert.Equal("", certificate.txtuqr004.Text);
            Assert.Equal(0, certificate.cmbuqr004.SelectedIndex);
        }
    }
}
