using System;
using System.Drawing;
using System.Windows.Forms;

namespace DatePicker
{
    /// <summary>
    /// Shows a form as a borderless popup that closes when it loses focus.
    /// </summary>
    public class PopupWindowHelper
    {
        /// <summary>
        /// location is in screen coordinates.
        /// </summary>
        public void ShowPopup(Form owner, Form popup, Point location)
        {
            popup.FormBorderStyle = FormBorderStyle.None;
            popup.StartPosition = FormStartPosition.Manual;
            popup.ShowInTaskbar = false;
            popup.Location = location;
            popup.Deactivate += delegate { popup.Close(); };
            popup.Show(owner);
            popup.Activate();
        }
    }
}
