// Stand-in for the maker's application kit (TELTATRO.AppKit), which can't be had. It holds only
// the shared captions the dialogs use.
namespace TELTATRO.AppKit
{
    public static class SharedStrings
    {
        public static string DialogOK
        {
            get { return "OK"; }
        }

        public static string DialogCancel
        {
            get { return "Cancel"; }
        }

        public static string Enabled
        {
            get { return "Enabled"; }
        }
    }
}
