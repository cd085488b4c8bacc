/*
 * Opens an advancedDatePicker's popup through its only Button and checks that the popup shows the
 * picker's value. It then clicks a day with simulated mouse events and checks that the day lands
 * in the picker and that the popup is closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DatePicker;
using Xunit;

namespace QrCodeSys.Tests
{
    public class DatePickerTests
    {
        // Presses and releases the mouse on the calendar's cell of that day, as a click does.
        static void ClickDay(MonthCalendar calendar, DateTime day)
        {
            // Tests pixels row by row and takes the first one whose hit test is a date cell for
            // that day. First throws when the shown month has no such cell.
            Point cell = Enumerable.Range(0, calendar.Width * calendar.Height)
                .Select(i => new Point(i % calendar.Width, i / calendar.Width))
                .First(p => calendar.HitTest(p).HitArea == MonthCalendar.HitArea.Date && calendar.HitTest(p).Time == day);
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, cell.X, cell.Y, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // Invoking Control's protected methods by reflection dispatches to MonthCalendar's
                // overrides, so the calendar handles the press as a click.
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { args });
            }
        }

        [Fact]
        public void TheButtonOpensTheCalendarAndAPickedDayFillsTheField()
        {
            using (Form form = new Form())
            {
                advancedDatePicker picker = new advancedDatePicker();
                form.Controls.Add(picker);
                form.Show();
                // The value carries 14:30, so CurrentDate keeps the time while the calendar's
                // SelectionStart holds only the date.
                picker.Value = new DateTime(2026, 3, 5, 14, 30, 0);

                picker.Controls.OfType<Button>().Single().PerformClick();
                frmDatePicker popup = Application.OpenForms.OfType<frmDatePicker>().Single();
                MonthCalendar calendar = popup.Controls.OfType<MonthCalendar>().Single();
                Assert.True(popup.Visible);
                Assert.Equal(picker.Value, popup.CurrentDate);
                Assert.Equal(picker.Value.Date, calendar.SelectionStart);

                ClickDay(calendar, new DateTime(2026, 3, 20));
                // The picker gets the selection's start, a date at midnight, so the earlier 14:30
                // is not kept.
                Assert.Equal(new DateTime(2026, 3, 20), picker.Value);
                Assert.False(popup.Visible);
                Assert.Empty(Application.OpenForms.OfType<frmDatePicker>());
            }
        }
    }
}
