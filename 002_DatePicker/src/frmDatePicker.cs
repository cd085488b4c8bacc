using System;
using System.Drawing;
using System.Windows.Forms;

namespace DatePicker
{
    /// <summary>
    /// The popup calendar of an advancedDatePicker: a header strip above a MonthCalendar. Picking
    /// a date writes it into the field that opened the popup and closes the popup.
    /// </summary>
    public class frmDatePicker : Form
    {
        // The header's text in the project's language order: 0 Traditional Chinese, 1 Simplified
        // Chinese, 2 English, 3 other.
        private static readonly string[] m_StrHeaders = { "請選擇日期", "请选择日期", "Select a date", "Select a date" };

        private Label labHeader;
        private MonthCalendar calDate;
        private DateTime m_dtCurrent;

        public advancedDatePicker cmb_Cal;

        public frmDatePicker(Color headerColor, int language)
        {
            labHeader = new Label();
            labHeader.Dock = DockStyle.Top;
            labHeader.Height = 24;
            labHeader.BackColor = headerColor;
            labHeader.TextAlign = ContentAlignment.MiddleCenter;
            labHeader.Text = m_StrHeaders[language];
            calDate = new MonthCalendar();
            calDate.Location = new Point(0, labHeader.Height);
            calDate.MaxSelectionCount = 1;
            // Mono 6.8 draws no day names or days in some sizes of the default font, 8.25 points
            // among them; 8 points draws them.
            calDate.Font = new Font(calDate.Font.FontFamily, 8F);
            calDate.DateSelected += calDate_DateSelected;
            Controls.Add(calDate);
            Controls.Add(labHeader);
            ClientSize = new Size(calDate.Width, labHeader.Height + calDate.Height);
        }

        /// <summary>
        /// The date that the calendar shows.
        /// </summary>
        public DateTime CurrentDate
        {
            get { return m_dtCurrent; }
            set
            {
                m_dtCurrent = value;
                calDate.SetDate(value);
            }
        }

        private void calDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            cmb_Cal.Value = e.Start;
            Close();
        }
    }
}
