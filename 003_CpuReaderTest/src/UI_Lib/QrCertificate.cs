/*
 * Builds the QR code screen's inputs in code: eleven rows, each a label at x 20 and an input at x
 * 180 placed by AddRow, the last row a rounded panel holding five size radio buttons and a logo
 * button. The constructor runs InitializeComponent, which also names each control after the field
 * holding it so that it can be found by name. The labels stay empty until SetLanguage copies
 * Language's current strings into them. Setting intExtendMode turns most row inputs on or off, and
 * the card code box checks m_blnCardCodeHex again at each key press.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CpuReader;
using DatePicker;

namespace UI_Lib
{
    /// <summary>
    /// The inputs of the QR code screen. QrCodeSys reads the fields, sets intExtendMode and
    /// m_blnCardCodeHex for the chosen QR type, and calls SetLanguage after each language change.
    /// </summary>
    public class QrCertificate : UserControl
    {
        public TextBox txtuqr001;
        public TextBox txtuqr002;
        public TextBox txtuqr003;
        public TextBox txtuqr004;
        public ComboBox cmbuqr004;
        public DigitTextBox txtuqr006;
        public DigitTextBox txtuqr009;
        public TextBox txtuqr008;
        public advancedDatePicker adpuqr001;
        public advancedDatePicker adpuqr002;
        public RadioButton rdbuqr006;
        public RadioButton rdbuqr007;
        public RadioButton rdbuqr008;
        public RadioButton rdbuqr009;
        public RadioButton rdbuqr010;
        private Button bttqrc002;
        private RoundPanel rpnuqr001;
        /// <summary>
        /// The labels do not follow row order: labuqr010 is row 7 (adpuqr002), labuqr009 is row 8,
        /// labuqr008 is row 9 and labuqr011 is the panel's row 10.
        /// </summary>
        private Label labuqr001, labuqr002, labuqr003, labuqr004, labuqr005, labuqr006, labuqr007, labuqr008, labuqr009, labuqr010, labuqr011;

        /// <summary>
        /// The card code box takes only hex digits while this is true, and only decimal digits
        /// while it is false.
        /// </summary>
        public bool m_blnCardCodeHex = true;

        /// <summary>
        /// Starts at 0, so every input is enabled until intExtendMode is first set.
        /// </summary>
        private int m_intExtendMode;

        public QrCertificate()
        {
            InitializeComponent();
        }

        public bool IsQrCodeMode { get; set; }

        /// <summary>
        /// The QR type index of QrCodeSys. Types 0 and 1 use every field; types 2 to 5 use only the
        /// card code and the caption, so the other inputs are disabled for them.
        /// </summary>
        public int intExtendMode
        {
            get { return m_intExtendMode; }
            set
            {
                m_intExtendMode = value;
                // The card code box txtuqr004, the caption txtuqr008 and the panel are not in this
                // list, so they stay usable for every type. For example, value 3 disables these
                // eight controls and a later value 1 enables them again; any value below 2,
                // negatives included, enables them.
                foreach (Control control in new Control[] { txtuqr001, txtuqr002, txtuqr003, cmbuqr004, txtuqr006, txtuqr009, adpuqr001, adpuqr002 })
                {
                    control.Enabled = value < 2;
                }
            }
        }

        public void SetLanguage()
        {
            labuqr001.Text = Language.m_Strlabuqr001;
            labuqr002.Text = Language.m_Strlabuqr002;
            labuqr003.Text = Language.m_Strlabuqr003;
            labuqr004.Text = Language.m_Strlabuqr004;
            labuqr005.Text = Language.m_Strlabuqr005;
            labuqr006.Text = Language.m_Strlabuqr006;
            labuqr007.Text = Language.m_Strlabuqr007;
            labuqr008.Text = Language.m_Strlabuqr008;
            labuqr009.Text = Language.m_Strlabuqr009;
            labuqr010.Text = Language.m_Strlabuqr010;
            labuqr011.Text = Language.m_Strlabuqr011;
            rdbuqr006.Text = Language.m_Strrdbuqr006;
            bttqrc002.Text = Language.m_Strbttqrc002;
            // Index 0 to 5 is card type 1 to 6; the chosen type is kept.
            int index = Math.Max(cmbuqr004.SelectedIndex, 0);
            // Clearing the items resets SelectedIndex to -1, so the index is read first. Math.Max
            // turns -1, nothing chosen yet as on the first call, into 0, the first type.
            cmbuqr004.Items.Clear();
            cmbuqr004.Items.AddRange(new object[]
            {
                Language.m_Strcard_type_set00, Language.m_Strcard_type_set01, Language.m_Strcard_type_set02,
                Language.m_Strcard_type_set03, Language.m_Strcard_type_set04, Language.m_Strcard_type_set05
            });
            // The list always has six entries here, so any index from 0 to 5 is valid.
            cmbuqr004.SelectedIndex = index;
        }

        private void txtuqr004_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In hex mode Uri.IsHexDigit accepts 0 to 9, a to f and A to F, so 'b' passes and 'g'
            // is refused. In decimal mode 'b' is refused too.
            bool blnDigit = m_blnCardCodeHex ? Uri.IsHexDigit(e.KeyChar) : (e.KeyChar >= '0' && e.KeyChar <= '9');
            // Control characters such as Backspace always pass, so editing keys still work;
            // Handled set to true drops the typed character.
            e.Handled = !char.IsControl(e.KeyChar) && !blnDigit;
        }

        /// <summary>
        /// Writes the chosen image as logo.jpg, and resized as 4040.jpg, 6060.jpg, 8080.jpg and
        /// 120120.jpg, all as JPEG in the program's folder, where QrCodeSys reads them.
        /// </summary>
        private void bttqrc002_Click(object sender, EventArgs e)
        {
            OpenFileDialog mFileDialog = new OpenFileDialog();
            mFileDialog.Filter = "Image|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (mFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (Image mLogo = Image.FromFile(mFileDialog.FileName))
            {
                mLogo.Save(Path.Combine(Application.StartupPath, "logo.jpg"), ImageFormat.Jpeg);
                foreach (int size in new int[] { 40, 60, 80, 120 })
                {
                    // This Bitmap constructor scales the whole image to size by size, so an image
                    // that is not square is stretched.
                    using (Bitmap mSized = new Bitmap(mLogo, size, size))
                    {
                        // The name repeats the size twice, for example 40 gives 4040.jpg.
                        mSized.Save(Path.Combine(Application.StartupPath, size + "" + size + ".jpg"), ImageFormat.Jpeg);
                    }
                }
            }
        }

        /// <summary>
        /// Row n puts the label at y 23 + 45n and the input 3 pixels higher at y 20 + 45n; for
        /// example, row 4 puts them at 203 and 200. The label field is passed by ref so that it is
        /// assigned here, and the input is returned as its own type T so that the caller can keep
        /// it in a typed field.
        /// </summary>
        private T AddRow<T>(ref Label label, T input, int row, int width) where T : Control
        {
            label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, 23 + row * 45);
            input.Location = new Point(180, 20 + row * 45);
            input.Width = width;
            Controls.Add(label);
            Controls.Add(input);
            return input;
        }

        /// <summary>
        /// rdbuqr006 starts checked and gets its text from SetLanguage, while the other four size
        /// buttons keep fixed texts. The radio buttons and the logo button are children of the
        /// panel, not of this control. The reflection loop, run after every field is assigned,
        /// reads public and non-public instance fields, so the labels and bttqrc002 are named too.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            txtuqr001 = AddRow(ref labuqr001, new TextBox { MaxLength = 16 }, 0, 250);
            txtuqr002 = AddRow(ref labuqr002, new TextBox { MaxLength = 4 }, 1, 80);
            txtuqr003 = AddRow(ref labuqr003, new TextBox { MaxLength = 4 }, 2, 80);
            txtuqr004 = AddRow(ref labuqr004, new TextBox { MaxLength = 16 }, 3, 250);
            txtuqr004.KeyPress += txtuqr004_KeyPress;
            cmbuqr004 = AddRow(ref labuqr005, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 4, 250);
            txtuqr006 = AddRow(ref labuqr006, new DigitTextBox { MaxLength = 1 }, 5, 80);
            adpuqr001 = AddRow(ref labuqr007, new advancedDatePicker(), 6, 250);
            adpuqr002 = AddRow(ref labuqr010, new advancedDatePicker(), 7, 250);
            txtuqr009 = AddRow(ref labuqr009, new DigitTextBox { MaxLength = 16 }, 8, 250);
            txtuqr008 = AddRow(ref labuqr008, new TextBox { MaxLength = 50 }, 9, 400);
            rpnuqr001 = AddRow(ref labuqr011, new RoundPanel { Height = 100 }, 10, 600);
            rdbuqr006 = new RadioButton { Location = new Point(15, 15), AutoSize = true, Checked = true };
            rdbuqr007 = new RadioButton { Location = new Point(15, 55), AutoSize = true, Text = "40x40" };
            rdbuqr008 = new RadioButton { Location = new Point(115, 55), AutoSize = true, Text = "60x60" };
            rdbuqr009 = new RadioButton { Location = new Point(215, 55), AutoSize = true, Text = "80x80" };
            rdbuqr010 = new RadioButton { Location = new Point(315, 55), AutoSize = true, Text = "120x120" };
            bttqrc002 = new Button { Location = new Point(430, 50), Size = new Size(150, 30) };
            bttqrc002.Click += bttqrc002_Click;
            rpnuqr001.Controls.AddRange(new Control[] { rdbuqr006, rdbuqr007, rdbuqr008, rdbuqr009, rdbuqr010, bttqrc002 });
            foreach (FieldInfo field in typeof(QrCertificate).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Control control = field.GetValue(this) as Control;
                if (control != null)
                {
                    control.Name = field.Name;
                }
            }
            Name = "QrCertificate";
            Size = new Size(894, 865);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
