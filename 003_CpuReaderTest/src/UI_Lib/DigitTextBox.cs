using System.Windows.Forms;

namespace UI_Lib
{
    /// <summary>
    /// A TextBox that takes only the digits 0 to 9 from the keyboard.
    /// </summary>
    public class DigitTextBox : TextBox
    {
        /// <summary>
        /// The number typed, 0 while the box is empty.
        /// </summary>
        public int Value
        {
            get { return Text.Length == 0 ? 0 : int.Parse(Text); }
        }

        public string StrValue
        {
            get { return Text; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9');
            base.OnKeyPress(e);
        }
    }
}
