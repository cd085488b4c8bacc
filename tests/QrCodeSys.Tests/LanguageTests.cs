/*
 * Checks that Language.initVar fills every public string field for each of the four language
 * indexes. It checks that QrCertificate.SetLanguage switches its texts but keeps the chosen card
 * type, and that the card code box follows m_blnCardCodeHex while the digit boxes accept decimal
 * digits only.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CpuReader;
using UI_Lib;
using Xunit;

// The forms and Language's fields are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QrCodeSys.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void EachLanguageFileFillsEveryField(int index)
        {
            Language.initVar(index);
            foreach (FieldInfo field in typeof(Language).GetFields().Where(f => f.FieldType == typeof(string)))
            {
                // The field's name is the failure message, so a failure names the empty field.
                Assert.False(string.IsNullOrEmpty((string)field.GetValue(null)), field.Name);
            }
        }

        [Fact]
        public void QrCertificateFollowsTheLanguageAndKeepsTheCardType()
        {
            // SetLanguage reads Language's strings as they stand at the call, so texts follow the
            // latest initVar.
            QrCertificate certificate = new QrCertificate();
            Language.initVar(2);
            certificate.SetLanguage();
            certificate.cmbuqr004.SelectedIndex = 3;
            // Controls holds only direct children, so the panel's radio buttons are not in this
            // list.
            string[] english = certificate.Controls.Cast<Control>().Select(c => c.Text).ToArray();
            Assert.Contains("Card code:", english);

            Language.initVar(1);
            certificate.SetLanguage();
            Assert.Contains("卡号:", certificate.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Equal(3, certificate.cmbuqr004.SelectedIndex);
            // Index 3 is card type 4; SetLanguage rebuilt the list in Simplified Chinese but kept
            // the index.
            Assert.Equal("卡片类型 4", certificate.cmbuqr004.Text);
            // This text is fixed in InitializeComponent and SetLanguage never changes it.
            Assert.Equal("40x40", certificate.rdbuqr007.Text);
        }

        [Fact]
        public void TheCardCodeBoxRefusesADigitOutsideItsBase()
        {
            QrCertificate certificate = new QrCertificate();
            Func<Control, char, bool> refusedBy = (box, c) =>
            {
                KeyPressEventArgs args = new KeyPressEventArgs(c);
                // Control's OnKeyPress raises the KeyPress event, which runs txtuqr004's handler;
                // for a DigitTextBox its override runs. Handled set to true means the key is
                // refused.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { args });
                return args.Handled;
            };
            Func<char, bool> refused = c => refusedBy(certificate.txtuqr004, c);
            Assert.False(refused('b'));
            Assert.True(refused('g'));
            certificate.m_blnCardCodeHex = false;
            Assert.True(refused('b'));
            Assert.False(refused('7'));
            // Backspace is a control character, so it passes in either mode.
            Assert.False(refused('\b'));
            Assert.True(refused('x'));
            // The card level and PIN boxes take decimal digits only.
            Assert.True(refusedBy(certificate.txtuqr009, 'b'));
            Assert.False(refusedBy(certificate.txtuqr009, '7'));
            // An empty box gives 0 without parsing.
            Assert.Equal(0, certificate.txtuqr006.Value);
        }
    }
}
