// Stand-in for the maker's application kit (TELTATRO.AppKit), which can't be had. It holds only
// the error report the dialogs call.
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
    public static class UA
    {
        /// <summary>
        /// Shows the message in an error box with the given caption.
        /// </summary>
        public static void ReportException(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the message in an error box captioned with the application's name.
        /// </summary>
        public static void ReportException(string message)
        {
            ReportException(message, Application.ProductName);
        }
    }
}
