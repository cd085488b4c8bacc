/*
 * Extends DateTimePicker with an image button docked on its right edge; clicking it opens a
 * frmDatePicker popup that gets the header color, the language value, this control and its current
 * date, and is placed through one shared PopupWindowHelper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DatePicker
{
    public class advancedDatePicker : DateTimePicker
    {
        /// <summary>
        /// Created once in the constructor and reused for every popup.
        /// </summary>
        PopupWindowHelper popupHelper;

        [Description("Color of the DatePicker header")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("DatePicker")]
        public Color HeaderColor { get; set; }

        [Description("Language of the DatePicker")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("DatePicker")]
        public int m_intLanguage { get; set; }

        public advancedDatePicker()
        {
            popupHelper = new PopupWindowHelper();
            //new button at the right side
            Button btn = new Button();
            // Docking right puts the button's right edge at the control's width, which the popup
            // position in btn_Click relies on.
            btn.Dock = DockStyle.Right;
            btn.Image = Properties.Resources.datePicker;
            btn.Width = 28;
            Controls.Add(btn);
            btn.Click += btn_Click;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // The button's Left and Bottom are in this control's coordinates. With Width 200 and
            // the button at Left 172, the popup x is 172 - 200 + 28 = 0, so the popup lines up
            // with the control's left edge just below the button.
            Button button = sender as Button;
            Form form = this.FindForm();
            //new form of popup
            frmDatePicker f = new frmDatePicker(this.HeaderColor, m_intLanguage);
            // Hands the popup this picker through cmb_Cal.
            f.cmb_Cal = this;
            //set date to form
            f.CurrentDate = this.Value;
            this.Value = f.CurrentDate;
            //count position to show
            Point point = this.PointToScreen(new Point(button.Left - this.Width + button.Width, button.Bottom));
            //show popup
            popupHelper.ShowPopup(form, f, point);
        }
    }
}
