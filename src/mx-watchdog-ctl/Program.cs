using System;
using System.Runtime.InteropServices;

namespace mx_watchdog_ctl;

internal class Program {
    /// <summary>
    /// Handle set by Open and passed to every native call, so Close and Refresh depend on Open
    /// having run first.
    /// </summary>
    private static nint _fd;

    [DllImport("mxwdg.dll", EntryPoint = "mxwdg_open")]
    public static extern nint mxwdg_open(long time);

    [DllImport("mxwdg.dll", EntryPoint = "mxwdg_close")]
    public static extern void mxwdg_close(nint fd);

    [DllImport("mxwdg.dll", EntryPoint = "mxwdg_refresh")]
    public static extern int mxwdg_refresh(nint fd);

    private static void Main(string[] args) {
        // Passes 10 as the time argument to mxwdg_open; on failure the program returns without
        // calling Close.
        if (!Open(10)) {
            Console.WriteLine("Unable to open device.\n");
            return;
        }

        while (true) {
            Console.WriteLine("Press \"ENTER\" in 10 seconds\n, 'q' to exit");
            // Any key other than 'q' goes on to Refresh, not only ENTER.
            if (Console.ReadKey().KeyChar == 'q')
                break;

            // The returned status is discarded.
            Refresh();
        }

        Close();
    }

    public static bool Open(long time) {
        _fd = mxwdg_open(time);

        // Any non-negative handle counts as success, so zero is accepted.
        return _fd >= 0;
    }

    public static void Close() {
        mxwdg_close(_fd);
    }

    public static int Refresh() {
        return mxwdg_refresh(_fd);
    }
}
